using UnityEngine;
using System;

//<summary>
// Message.cs
// Message class for ingame message system
//</summary>

[System.Serializable]
public class Message {
    // Public declarations
    public static bool open;
    
    // Store string and icon
    public GUIStyle guiStyle;
    public string str;
    
    // Initializer
    public Message(string stri, GUIStyle icon)
    {
        str = stri;
        // The icon argument is stored as the message's GUIStyle.
        guiStyle = icon;
    }
}
