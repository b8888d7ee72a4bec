/*
 * Holds a member's reflection info and type, and whether it is a field.
 */
using System;
using System.Reflection;

namespace LitJson
{
    internal struct PropertyMetadata
    {
        public MemberInfo Info;
        public bool IsField;
        public Type Type;
    }
}
