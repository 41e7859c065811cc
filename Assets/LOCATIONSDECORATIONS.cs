/*
 * Groups one location with its ground and sea decoration lists for Inspector setup.
 */
using System;

[Serializable]
public class LOCATIONSDECORATIONS
{
    public LOCATIONS locationName;
    public Decoration[] groundDecorations;
    public Decoration[] seaDecorations;
}
