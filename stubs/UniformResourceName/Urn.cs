// Stand-in for the maker's UniformResourceName package, which no registry serves: only the members that callers use.
using System.Text.RegularExpressions;

namespace UniformResourceName;

public sealed record Urn
{
    private static readonly Regex Syntax = new(@"^urn:[a-z0-9][a-z0-9-]{0,31}:.+$", RegexOptions.IgnoreCase);

    private readonly string _text;

    public Urn(string text)
    {
        if (!Syntax.IsMatch(text))
            throw new FormatException($"'{text}' is not urn:<namespace id>:<specific string>.");
        _text = text;
    }

    public override string ToString() => _text;
}
