using System;
using System.Collections;
using System.Xml.Serialization;

namespace Agda.AgdaPS.Utdata.Common
{
    /// <summary>
    /// The saved set of filter sources; XmlSerializer writes each entry as FilterSources/anyType.
    /// </summary>
    [Serializable]
    [XmlInclude(typeof(udFilterSourceData))]
    public class udFilterSourceBase
    {
        private ArrayList _FilterSources = new ArrayList();
        public ArrayList FilterSources
        {
            get { return _FilterSources; }
            set { _FilterSources = value; }
        }
    }
}
