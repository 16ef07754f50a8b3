/*
 * A drawable pedal part with its area, image location and a Guid.
 */
using System;

namespace SylaLix.Shared.PublicApi.Pedal;

public class PedalElement : IPedalElement
{
    public DrawArea DrawArea { get; set; }
    public string ImageUrl { get; set; }
    public Guid Guid { get; set; }
}
