/*
 * A DataObject that also records a sender; IsSender compares by reference, so a handler can tell
 * which object created the data.
 */
using System;
using System.Windows.Forms;

namespace FlexGuiLauncher
{
    class MyDataObject : DataObject
    {
        private Object _sender;

        public bool IsSender(Object obj)
        {
            return (obj == this._sender);
        }

        public MyDataObject(String fmt, Object data, Object sender)
            : base(fmt, data)
        {
            this._sender = sender;
        }
    }
}
