namespace Service.oqs;

[System.Serializable]
[System.ComponentModel.DesignerCategory("code")]
[System.Xml.Serialization.XmlType(Namespace = "http://tempuri.org/")]
[System.Diagnostics.DebuggerStepThrough]
[System.CodeDom.Compiler.GeneratedCode("System.Xml", "4.0.30319.34234")]
public class Subject
{
    private int idField;

    private string nameField;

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
}
