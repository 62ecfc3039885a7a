/*
 * Serializable pair of a name and a script string, each held in a plain field behind a
 * pass-through property.
 */
using System;

namespace DatadefinitionExport
{
    [Serializable]
    public class StoredProcedure
    {
        private string _Namn = string.Empty;
        private string _Script = string.Empty;

        /// <summary>
        /// The parameterless constructor sets both values to empty strings, so a default instance
        /// has no null members.
        /// </summary>
        public StoredProcedure()
        {
            Namn = string.Empty;
            Script = string.Empty;
        }

        /// <summary>
        /// There is no null check here, so null arguments are stored as given and replace the empty
        /// defaults.
        /// </summary>
        public StoredProcedure(string Name, string script)
        {
            Namn = Name;
            Script = script;
        }
        public string Script
        {
            get {
                return _Script;
            }
            set {
                _Script = value;
            }
        }

        public string Namn
        {
            get {
                return _Namn;
            }
            set {
                _Namn = value;
            }
        }
    }
}
