/*
 * Pairs a nickname string with an integer priority in a small value type set by its constructor.
 */
using Meebey.SmartIrc4net;
using DevExpress.XtraEditors;
using System.Windows.Forms;
using LanleLia;
using Microsoft.VisualBasic;

namespace LanleLia
{
    struct ircNick
    {
        public string sNick;
        public int iPriority;

        public ircNick(string Nick, int priority)
        {
            this.iPriority = priority;
            this.sNick = Nick;
        }
    }

}
