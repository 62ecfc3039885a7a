using System;

namespace Agda.AgdaPS.Utdata.Common
{
    /// <summary>
    /// One saved filter source: its name and the SQL text that it draws its values from.
    /// </summary>
    [Serializable]
    public class udFilterSourceData
    {
        private string _Namn = string.Empty;
        public string Namn
        {
            get { return _Namn; }
            set { _Namn = value; }
        }

        private string _Sql = string.Empty;
        public string Sql
        {
            get { return _Sql; }
            set { _Sql = value; }
        }
    }
}
