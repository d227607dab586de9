/*
 * Defines three plain property classes: one pairs a template and design with an error type, one
 * pairs an action with an error object, and one carries source and destination files and paths.
 * Each property only reads or writes its own field.
 */
namespace Seldaria
{
    using Seldaria;
    using System;
    using System.Windows.Forms;
    public class DesignLoadErrors
    {
        public string Template
        { get { return _template; } set { _template = value; } }

        public string Design
        { get { return _design; } set { _design = value; } }

        public DesignErrorTypes ErrorType
        { get { return _errortype; } set { _errortype = value; } }
        /// <summary>
        /// Starts empty rather than null, but the setter accepts null unchecked.
        /// </summary>
        private string _template = "";
        private string _design = "";
        /// <summary>
        /// Holds the enum's default zero value until ErrorType is set.
        /// </summary>
        private DesignErrorTypes _errortype;
    }

    public class RecoverAction
    {
        public string Action
        { get { return _action; } set { _action = value; } }
        public global::Pages.Errors Error 
        { get { return _error; } set { _error = value; } }
        private string _action = "";
        /// <summary>
        /// Created up front so Error is non-null unless null is assigned.
        /// </summary>
        private global::Pages.Errors _error = new global::Pages.Errors();
    }

    namespace Backup
    {
        internal class Downloads
        {
            public string SourceFile 
            { get { return _srcfile; } set { _srcfile = value; } }

            public string DestFile 
            { get { return _destfile; } set { _destfile = value; } }
            
            public string SourcePath 
            { get { return _srcpath; } set { _srcpath = value; } }

             public string DestPath 
            { get { return _destpath; } set { _destpath = value; } }

             public string ID
             { get { return _id; } set { _id = value; } }

             /// <summary>
             /// Starting empty means unset values read as "" rather than null.
             /// </summary>
             private string _srcfile = string.Empty;
             private string _destfile = string.Empty;
             private string _srcpath = string.Empty;
             private string _destpath = string.Empty;
             private string _id = string.Empty;
        }

        
    }
}
