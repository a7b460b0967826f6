using System;
using System.Collections.Generic;
using System.Collections.Immutable;
using System.ComponentModel.DataAnnotations;
using System.Diagnostics.CodeAnalysis;
using System.Text.Json.Serialization;

namespace Eldatec.Platform.Contracts.Gsh;

/// <summary>
///     Eldatec Device type.
/// </summary>
/// <param name="DeviceId">The unique identifier for the Eldatec device.</param>
/// <param name="DeviceType">The Eldatec Device Type (IntelliMenu, Node, SoftwareAdapter, Unknown, etc.).</param>
/// <param name="DeviceName">The name of the Eldatec device.</param>
/// <param name="LocationId">The location where the Eldatec device is located.</param>
/// <param name="CompanyId">The company that owns the Eldatec device.</param>
/// <param name="IpAddress">The IP address of the Eldatec device.</param>
/// <param name="CurrentVersion">The current Eldatec version.</param>
/// <param name="State">The state of the Eldatec device (active, disenrolled, etc.).</param>
/// <param name="EnrollmentDate">The date and time the Eldatec device was enrolled.</param>
/// <param name="DisenrollmentDate">The date and time the Eldatec device was last disenrolled/reenrolled.</param>
/// <param name="DisenrollmentReason">The reason the Eldatec device was disenrolled.</param>
/// <param name="Peripherals">The peripherals currently attached to this device.</param>
/// <param name="TestMode">True if the device is currently running in test mode.</param>
[SuppressMessage("ReSharper", "NotAccessedPositionalProperty.Global")]
public record EldatecDevice(
    string DeviceId,
    DeviceType DeviceType,
    string DeviceName,
    string LocationId,
    string CompanyId,
    string IpAddress,
    string CurrentVersion,
    DeviceState State,
    DateTimeOffset EnrollmentDate,
    DateTimeOffset? DisenrollmentDate,
    string? DisenrollmentReason,
    IEnumerable<EldatecPeripheral> Peripherals,
    bool TestMode);

/// <summary>
///     Defines a peripheral device attached to the Eldatec device.
/// </summary>
/// <param name="PeripheralId">The unique identifier for the peripheral device.</param>
/// <param name="PeripheralType">The type of peripheral device as an enumerated value.</param>
/// <param name="DeviceId">The unique identifier for the parent Eldatec device.</param>
/// <param name="State">The state of the peripheral device.</param>
/// <param name="Description">The optional human-readable description of the peripheral device.</param>
/// <param name="Model">The hardware model, if any, for the peripheral device.</param>
/// <param name="Serial">The serial number, if any, of the peripheral device.</param>
/// <param name="IpAddress">The optional IP address, for IP enabled peripherals.</param>
public record EldatecPeripheral(
    string PeripheralId,
    PeripheralType PeripheralType,
    string DeviceId,
    PeripheralState State,
    string? Description = null,
    string? Model = null,
    string? Serial = null,
    string? IpAddress = null);
