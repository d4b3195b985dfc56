/*
 * Custom attribute that stores one free-text note, given at construction, in a public field.
 */
using System;

public sealed class NoteAttribute : Attribute
{
    public string Note;

    public NoteAttribute(string note)
    {
        Note = note;
    }
}
