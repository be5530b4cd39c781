// Stand-in for the maker's MessageBus package, which no registry serves: an in-memory bus with only the members that callers use.
using System.Threading.Channels;

namespace MessageBus;

public abstract class Message
{
}

public abstract class Command : Message
{
}

public abstract class Command<THeader> : Command
{
    protected Command(THeader header) => Header = header;

    public THeader Header { get; }
}

public abstract class Event : Message
{
}

public interface IMessageChannel<T>
{
    ValueTask Send(T message);
}

public sealed class MessageChannel<T> : IMessageChannel<T>
{
    private readonly Channel<T> _channel = Channel.CreateUnbounded<T>();

    public ValueTask Send(T message) => _channel.Writer.WriteAsync(message);

    public ValueTask<T> Receive() => _channel.Reader.ReadAsync();
}
