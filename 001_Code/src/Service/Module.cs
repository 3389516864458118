using System;

namespace Service.oqs
{
    [Serializable]
    [System.Xml.Serialization.XmlType(Namespace = "http://tempuri.org/")]
    [System.Diagnostics.DebuggerStepThrough]
    [System.ComponentModel.DesignerCategory("code")]
    [System.CodeDom.Compiler.GeneratedCode("System.Xml", "4.0.30319.34234")]
    public class Module
    {
        private int idField;

        private string nameField;

        private int typeIdField;

        public int Id
        {
            get => idField;
            set
            {
                idField = value;
            }
        }

        public string Name
        {
            get => nameField;
            set
            {
                nameField = value;
            }
        }

        public int TypeId
        {
            get => typeIdField;
            set
            {
                typeIdField = value;
            }
        }
    }
}
