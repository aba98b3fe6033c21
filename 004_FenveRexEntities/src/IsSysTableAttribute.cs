using System;

namespace FenveRex.Entities
{
    /// <summary>
    /// One per class and inherited by subclasses; the flag is fixed at construction and read-only.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = false, Inherited = true)]
    public sealed class IsSysTableAttribute : Attribute
    {
        private bool isSysTable;

        public IsSysTableAttribute(bool isSysTable)
        {
            this.isSysTable = isSysTable;
        }

        public bool IsSysTable
        {
            get { return this.isSysTable; }
        }
    }
}
