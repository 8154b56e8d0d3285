/*
 * A chat runs either peer-to-peer or with the chatbot.
 */
namespace ZenvoRio.Chatbot
{
    public enum ChatMode
    {
        Peer2Peer,
        Chatbot
    }
}
