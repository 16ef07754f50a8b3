/*
 * Turns a FirmwareVisual into display text for two kinds of firmware: the latest known one and the
 * latest local one. Each subclass casts the bound value and checks Exists. When Exists is false it
 * returns its own fixed text. Otherwise it fills its localized template with the version. The
 * abstract base requires only that template plus the two IValueConverter methods, and both
 * subclasses return null from ConvertBack, so neither offers a reverse conversion.
 */
using System;
using System.Globalization;
using Avalonia;
using Avalonia.Markup.Parsers;
using SylaLix.Desktop.UI.Models.Firmware;
using SylaLix.Desktop.UI.Resources;
using Avalonia.Data;
using Avalonia.Data.Converters;
using Avalonia.Layout;
using Avalonia.Media;
using SylaLix.Desktop.UI.Views.Main.Pages.Main.Enums;

namespace SylaLix.Desktop.UI.Views.Main.Pages.Main.Converters;

public class LatestVersionConverter : VersionConverter
{
    private string NoFirmwares => Translation.MainPage_NoLatestFirmware;
    
    protected override string LocalizationString => Translation.MainPage_LatestFirmwareVersion;

    public override object Convert(object value, Type targetType, object parameter, CultureInfo culture)
    {
        // The bound value must be a non-null FirmwareVisual: any other type fails the cast, and
        // null fails at visual.Exists.
        var visual = (FirmwareVisual)value;
        // The template's {0} placeholder receives visual.Version.Version, so a template such as
        // "Latest: {0}" with version 2.1 gives "Latest: 2.1".
        return !visual.Exists ? NoFirmwares : string.Format(LocalizationString!, visual.Version.Version);
    }

    public override object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
    {
        return null;
    }
}

public class LocalVersionConverter : VersionConverter
{
    private string NoFirmwares => Translation.MainPage_NoLocalFirmware;
    
    protected override string LocalizationString => Translation.MainPage_LatestLocalFirmwareVersion;

    public override object Convert(object value, Type targetType, object parameter, CultureInfo culture)
    {
        var visual = (FirmwareVisual)value;
        return !visual.Exists ? NoFirmwares : string.Format(LocalizationString, visual.Version.Version);
    }

    public override object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
    {
        return null;
    }
}

public abstract class VersionConverter : IValueConverter
{
    /// <summary>
    /// Each subclass supplies this format template, which is used only when the firmware exists;
    /// the no-firmware text is a separate private property.
    /// </summary>
    protected abstract string LocalizationString { get; }
    public abstract object Convert(object value, Type targetType, object parameter, CultureInfo culture);
    public abstract object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture);
}
