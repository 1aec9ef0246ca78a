/*
 * Serializable record pairing a display name with the gender flag below.
 */
using System;

[Serializable]
public class Name
{
    public string name;
    // true: male
    public bool gender;

    public Name(string name, bool gender)
    {
        this.name = name;
        this.gender = gender;
    }
}
