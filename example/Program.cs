using System;
using System.Globalization;
using UnityEngine;

// Does the host's part for the School's event cycle: builds the scene, runs the frame loop for
// the simulated minutes given (10 by default) at 50 frames a second, and prints every Debug.Log
// line with its simulated time.
float minutes = args.Length > 0 ? float.Parse(args[0], CultureInfo.InvariantCulture) : 10f;
Host.Reset();
Host.log = line => Console.WriteLine($"{Time.time,8:0.00}s  {line}");
new SchoolEvents();
Host.Run(minutes * 60f, 1f / 50f);
