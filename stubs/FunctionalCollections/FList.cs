// Stand-in for the maker's FunctionalCollections package, which no registry serves: only the members that callers use.
using System.Collections;

namespace FunctionalCollections;

public sealed class FList<T> : IEnumerable<T>
{
    private readonly T _head;
    private readonly FList<T>? _tail;

    private FList(T head, FList<T>? tail)
    {
        _head = head;
        _tail = tail;
    }

    public static FList<T> Empty { get; } = new(default!, null);

    public FList<T> Prepend(T item) => new(item, this);

    public IEnumerator<T> GetEnumerator()
    {
        for (var list = this; list._tail is not null; list = list._tail)
            yield return list._head;
    }

    IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
}
