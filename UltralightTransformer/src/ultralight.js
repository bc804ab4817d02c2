// Ultralight markup converter, run by Transform in the Jurassic engine.
// makeHtml gets text in which &, < and > are already &amp; &lt; &gt;, line breaks are "\n"
// and tabs are four spaces, and turns the Ultralight tags into HTML; all else stays as it is.
// Transform calls makeHtml as a global function, so it must not rely on "this".
var Ultralight = {};

Ultralight.converter = function ()
{
    // Each rule turns one tag pair into HTML; the first group is the text between the tags.
    var rules = [
        [/\[b\]([\s\S]*?)\[\/b\]/g, "<b>$1</b>"],
        [/\[i\]([\s\S]*?)\[\/i\]/g, "<i>$1</i>"],
        [/\[small\]([\s\S]*?)\[\/small\]/g, "<small>$1</small>"],
        // The opening url tag may hold other characters beside its name, as in [&gt;url&lt;].
        [/\[[^\]\/]*url[^\]]*\]([\s\S]*?)\[\/url\]/g, "<a href=\"$1\">$1</a>"],
        [/\[pdf\]([\s\S]*?)\[\/pdf\]/g, "<a href=\"$1\">pdf</a>"],
        [/\[jpg\]([\s\S]*?)\[\/jpg\]/g, "<img src=\"$1\"/>"],
        [/\[color=([^\]]*)\]([\s\S]*?)\[\/color\]/g, "<span style=\"color:$1\">$2</span>"]
    ];

    var code = /\[\$code\]([\s\S]*?)\[\/\$code\]/g;
    var element = /<(\/?)([a-zA-Z][\w-]*)[^>]*?(\/?)>/g;
    var empty = /^(br|hr|img|input|meta|link)$/;

    // The text of a [$code] block is HTML: its entities are turned back, and each element
    // that it opens and leaves open is closed at its end.
    function codeToHtml(match, text)
    {
        var open = [];
        text = text.replace(/&lt;/g, "<").replace(/&gt;/g, ">").replace(/&amp;/g, "&");
        text.replace(element, function (tag, closing, name, selfClosing)
        {
            name = name.toLowerCase();
            if (closing)
            {
                var index = open.lastIndexOf(name);
                if (index >= 0)
                {
                    open.length = index;
                }
            }
            else if (!selfClosing && !empty.test(name))
            {
                open.push(name);
            }
            return tag;
        });
        while (open.length > 0)
        {
            text += "</" + open.pop() + ">";
        }
        return text;
    }

    this.makeHtml = function (text)
    {
        // The rules run until nothing changes, so that tags nest, the same tag in itself too.
        var before;
        do
        {
            before = text;
            for (var i = 0; i < rules.length; i++)
            {
                text = text.replace(rules[i][0], rules[i][1]);
            }
        }
        while (text !== before);

        return text.replace(code, codeToHtml);
    };
};
