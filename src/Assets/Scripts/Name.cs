using System;

[Serializable]
public class Name
{
    public string name;
    // true: male
    public bool g;

    public Name(string name, bool g)
    {
        this.name = name;
        this.g = g;
    }
}
