// The tests drive the game's internal classes (story values and commands, world parts) directly.
[assembly: System.Runtime.CompilerServices.InternalsVisibleTo("MitaTec.Tests")]
