/*
 * Pairs a message level with its text as one record.
 */
using DallaRia;

namespace DallaRia.com
{
    public class TestMessage
    {
        public MsgType type;
        public string message;
    }
}
