/*
 * Immutable pair of a step's status and its session, both set only through the constructor.
 */
using SylaLix.Desktop.Core.Services.Firmware.Models;

namespace SylaLix.Desktop.Core.Services.Firmware.Results;

public class UpdateSessionResult
{
    public UpdateStatus Status { get; }
    public UpdateSession Session { get; }

    public UpdateSessionResult(UpdateSession session, UpdateStatus status)
    {
        Status = status;
        Session = session;
    }
}
