/*
 * Holds a value string and a text string, both set by the constructor and readable only through
 * getters.
 */
using FilesProcessor;
using System.Windows.Forms;  
  
public class CB_Txt_Val
{
    private string myVal;
    private string myText;

    public CB_Txt_Val(string InVal, string InTxt)
    {
        myVal = InVal;
        myText = InTxt;
    }

    public string Val
    {
        get { return myVal; }
    }

    public string Txt
    {
        get { return myText; }
    }
}
