/*
 * Serializable value types for entries: each entry holds a type, a topic array and an array of
 * title-definition pairs, and both constructors assign every field directly.
 */
using UnityEngine;

/// <summary>
/// System.Serializable lets Unity save and edit these structs as inspector fields.
/// </summary>
[System.Serializable]
public struct WheelspediaDefinition{
    public string title;
    public string definition;
    public WheelspediaDefinition(string title, string definition){
        this.title = title;
        this.definition = definition;
    }
}
[System.Serializable]
public struct WheelspediaEntry{
    public string[] topic;
    public WheelspediaEntryType type;
    /// <summary>
    /// One entry can carry several titled definitions.
    /// </summary>
    public WheelspediaDefinition[] definitions;

    public WheelspediaEntry(WheelspediaEntryType type, string[] topic, WheelspediaDefinition[] definitions){
        this.type = type;
        this.topic = topic;
        this.definitions = definitions;
    }
}
