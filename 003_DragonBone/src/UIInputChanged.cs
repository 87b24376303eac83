/*
 * Passes input changes on to a handler and checks whether a text is a non-negative whole number.
 */
using UnityEngine;
using System.Text.RegularExpressions;

public class UIInputChanged : MonoBehaviour {

	public CallInputChanged m_CallInputChanged;
	
    public void OnInputChanged(object _Obj) 
	{
        if (m_CallInputChanged != null) m_CallInputChanged(_Obj);
	}

    public bool isNumberic(string message, out int result)  
    {  
        // The regex rejects signs and empty text; TryParse then rejects values too large for int,
        // so "99999999999" returns false with -1.
        Regex rex = new Regex(@"^\d+$");  
        result = -1;  
        if (rex.IsMatch(message) && int.TryParse(message, out result))  
        {  
            return true;  
        }     
        else
        {
            result = -1;
            return false;  
        }
    }  
    
    public delegate void CallInputChanged(object _Obj);

}
