/*
 * Serializable holder pairing a name string with a raw byte array; Namn starts empty, while DLL
 * stays null until set.
 */
using System;

namespace DatadefinitionExport
{
    [Serializable]
    public class ExternalPlugin
    {
        private string _Namn = string.Empty;
        public string Namn
        {
            get { return _Namn; }
            set { _Namn = value; }
        }

        private byte[] _DLL;
        public byte[] DLL
        {
            get { return _DLL; }
            set { _DLL = value; }
        }

    }
}
