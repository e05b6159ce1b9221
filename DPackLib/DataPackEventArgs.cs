/*
 * One data event with message, value, tick timestamp and reply, kept as public get-set properties
 * so XmlSerializer can round-trip it.
 */
using System;

namespace DPackLib
{
    [Serializable]
    public class DataPackEventArgs
    {
        public string Message { get; set; }
        public string Description { get; set; }
        public bool IsReturned { get; set; }
        public string ReplyMessage { get; set; }
        public double Data { get; set; }
        public long DateTimeTicks { get; set; }
    }
}
