/*
 * An empty serializable class with no fields, properties or methods.
 */
using System;

namespace Zalnorex.Database
{
    [Serializable]
    public class PhoneNumber
    {
    }
}
