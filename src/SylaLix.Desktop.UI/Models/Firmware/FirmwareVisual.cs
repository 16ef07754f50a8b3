/*
 * Holds a firmware version and an existence flag as ReactiveUI properties; each setter raises a
 * change notification only when the new value differs from the stored one.
 */
using System.Reactive;
using SylaLix.Shared.PublicApi.Firmware;
using ReactiveUI;
using System;

namespace SylaLix.Desktop.UI.Models.Firmware;

public class FirmwareVisual : ReactiveObject
{
    private FirmwareVersion _version = new();
    /// <summary>
    /// Stays false until set, for example by FirmwareExtension.ToVisual, which sets it to true.
    /// </summary>
    private bool _exists;

    public FirmwareVersion Version
    {
        get => _version;
        set => this.RaiseAndSetIfChanged(ref _version, value);
    }

    public bool Exists
    {
        get => _exists;
        set => this.RaiseAndSetIfChanged(ref _exists, value);
    }
}
