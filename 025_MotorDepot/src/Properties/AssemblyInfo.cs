using System.Runtime.CompilerServices;

// The module's tests drive its forms through their controls.
[assembly: InternalsVisibleTo("MotorDepot.Tests")]
