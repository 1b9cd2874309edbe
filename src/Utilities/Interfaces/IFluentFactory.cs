/*
 * Redeclares Equals and a one-argument ReferenceEquals marked EditorBrowsable Never, keeping them
 * out of editor completion lists.
 */
using System;

namespace FO.Utilities.Interfaces
{
    public interface IFluentFactory
    {
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        bool Equals(Object obj);
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        bool ReferenceEquals(Object obj);
    }
}
