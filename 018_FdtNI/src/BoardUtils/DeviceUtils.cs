using System;
using System.ComponentModel.Design;
using Fdt.Xml;
using CommonServices;


namespace Fdt.NI.BoardUtils
{
    /// <summary>
    /// Delegate to handle creation of device
    /// </summary>
    /// <param name="sender">Sender</param>
    /// <param name="e">Event argument</param>
    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void CreatingDeviceHandler(object sender, CreatingDeviceArgs e);

    /// <summary>
    /// Describes the type of FDT device
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    public enum DeviceTypeEnum
    {
        /// <summary>
        /// H1 device type
        /// </summary>
        h1Device,
        /// <summary>
        /// HSE field device type
        /// </summary>
        hseFieldDevice,
        /// <summary>
        /// Io Gateway device type
        /// </summary>
        ioGateway,
        /// <summary>
        /// Interface device type
        /// </summary>
        interfaceDevice,
        /// <summary>
        /// Unknown device type
        /// </summary>
        Unknown,
        /// <summary>
        /// VFD type
        /// </summary>
        vfDevice,
        /// <summary>
        /// Block type
        /// </summary>
        Block

    };

    /// <summary>
    /// Device session interface
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    public interface IPDSession : ISession
    {
        /// <summary>
        /// VFD attached to this session
        /// </summary>
        VFDevice VFDevice { get; }

        /// <summary>
        /// PhysicalDevice object
        /// </summary>
        PhysicalDevice PDevice { get; }

        /// <summary>
        /// PD desc
        /// </summary>
        uint PDDesc { get; }
    }

    /// <summary>
    /// VFD Session interface
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    public interface IVFDSession
    {
        /// <summary>
        /// VFD attached to this session
        /// </summary>
        VFDevice VFDevice { get; }

        /// <summary>
        /// Get the VFDDesc
        /// </summary>
        uint VFDDesc { get; }
    }

}
