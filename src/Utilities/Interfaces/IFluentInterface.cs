/*
 * Redeclares GetType with new, hidden from editor completion lists; implementers return their
 * runtime type.
 */
using System;

namespace FO.Utilities.Interfaces
{
    public interface IFluentInterface
    {
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        new Type GetType();
    }
}
