/*
 * Holds a named float value; both the name and the value can be changed after construction.
 */
using System;

namespace CnControls
{
    public class VirtualAxis
    {
        public VirtualAxis(string name)
        {
            Name = name;
        }

        public String Name { get; set; }
        public float Value { get; set; }
    }
}
