/*
 * Serializable container for the parts of a package: a version number, four DataTables, an array
 * of StoredProcedure entries and an array of ExternalPlugin entries. Each part is exposed through
 * a property that only reads or writes its backing field, so nothing is validated or copied on the
 * way in or out. The tables and arrays stay null until a caller assigns them; only Version gets a
 * value in the constructor.
 */
using System;
using System.Data;
using System.Diagnostics;

namespace DatadefinitionExport
{
    [Serializable]
    public class UpdatePackage
    {
        private float _Version;

        public float Version
        {
            // DebuggerStepThrough makes the debugger step over these accessors instead of into
            // them.
            [DebuggerStepThrough]
            get { return _Version; }
            [DebuggerStepThrough]
            set { _Version = value; }
        }
        public UpdatePackage()
        {
            // New instances report version 2.0 unless a caller or deserialization overwrites it.
            _Version = 2.0f;
        }

        private DataTable _DataDefinition;
        public DataTable DataDefinition
        {
            [DebuggerStepThrough]
            get {
                return _DataDefinition;
            }
            [DebuggerStepThrough]
            set {
                _DataDefinition = value;
            }
        }

        private DataTable _Default_Urvalsbild;
        public DataTable Default_Urvalsbild
        {
            [DebuggerStepThrough]
            get
            {
                return _Default_Urvalsbild;
            }
            [DebuggerStepThrough]
            set
            {
                _Default_Urvalsbild = value;
            }
        }

        private DataTable _SorteringGruppering;
        public DataTable SorteringGruppering
        {
            [DebuggerStepThrough]
            get {
                return _SorteringGruppering;
            }
            [DebuggerStepThrough]
            set {
                _SorteringGruppering = value;
            }
        }

        private DataTable _Rapporter;
        public DataTable Rapporter
        {
            [DebuggerStepThrough]
            get
            {
                return _Rapporter;
            }
            [DebuggerStepThrough]
            set
            {
                _Rapporter = value;
            }
        }

        private StoredProcedure[] _sparadeProcedurer;
        public StoredProcedure[] SparadeProcedurer
        {
            // Returns the stored array itself, so changes a caller makes to its elements are seen
            // by this package.
            get {
                return _sparadeProcedurer;
            }
            set {
                _sparadeProcedurer = value;
            }
        }

        private ExternalPlugin[] _externaPlugin;
        public ExternalPlugin[] ExternaPlugin
        {
            get { return _externaPlugin; }
            set { _externaPlugin = value; }
        }
    }
}
