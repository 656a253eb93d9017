/*
 * Event data holding a module id and Udid byte list, set once in the constructor; the list is kept
 * by reference.
 */
using System;
using System.Collections.Generic;

namespace Link.Cob.NonSafe.Utility
{
    public class ModuleEventArgs : EventArgs
    {
        public int ModuleId { get; private set; }
        public List<byte> Udid { get; private set; } 

        public ModuleEventArgs(int id, List<byte> udid)
        {
            ModuleId = id;
            Udid = udid;
        }
    }
}
