/*
 * Gives an entity a settable 32-bit integer Id.
 */
using System;


namespace CyveNix.Core.Interfaces {
    public interface IBusinessEntity {
        Int32 Id { get; set; }
    }
}
