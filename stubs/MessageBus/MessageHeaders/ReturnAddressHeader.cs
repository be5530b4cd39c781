// Stand-in for the maker's MessageBus package: the header that tells a handler where to send its reply.
namespace MessageBus.MessageHeaders;

public sealed class ReturnAddressHeader<T>
{
    public ReturnAddressHeader(IMessageChannel<T> returnChannel) => ReturnChannel = returnChannel;

    public IMessageChannel<T> ReturnChannel { get; }
}
