/*
 * Holds one chat channel's topic, user count and name as settable properties.
 */
namespace LanleLia
{
    public class ChatChannelList
    {
        public string topic { get; set; }
        public int users { get; set; }
        public string name { get; set; }
    }
}
