/*
 * Adds no members to FirmwareVisual and is the type FirmwareExtension.ToVisual builds from a bare
 * FirmwareVersion.
 */
using SylaLix.Shared.PublicApi.Firmware;
using System.Reactive;

namespace SylaLix.Desktop.UI.Models.Firmware;

public class LocalFirmwareVisual : FirmwareVisual
{

}
