/*
 * Hands certificate listing to a fresh data-layer object from FactoryData, and meets
 * IFluentInterface by returning its runtime type.
 */
using System;
using System.Collections.Generic;
using FO.Utilities.Entities;
using FO.Utilities.Interfaces;
using FO.Data;

namespace FO.Business
{
    public class DigitalCertificateBusiness : IDigitalCertificate
    {
        List<DigitalCertificate> IDigitalCertificate.GetAllDigitalCertificates()
        {
            return FactoryData.GetDigitalCertificateData().GetAllDigitalCertificates();
        }

        Type IFluentInterface.GetType()
        {
            return GetType();
        }
    }
}
