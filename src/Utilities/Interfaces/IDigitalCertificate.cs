/*
 * Contract for listing every available certificate, with GetType hidden through IFluentInterface.
 */
using System.Collections.Generic;
using FO.Utilities.Entities;

namespace FO.Utilities.Interfaces
{
    public interface IDigitalCertificate : IFluentInterface
    {
        List<DigitalCertificate> GetAllDigitalCertificates();
    }
}
