namespace SylaLix.Desktop.Core.Services.Utils.SecuredConnection.Ssh.Models;

/// <summary>
/// The terminal a shell is opened with; BufferSize also bounds one frame read from it.
/// </summary>
public record ShellParams(
    string TerminalName = "xterm",
    uint Columns = 80,
    uint Rows = 24,
    uint Width = 800,
    uint Height = 600,
    int BufferSize = 4096);
