using System;
using Pathfinding;
using Pathfinding.Serialization;
using UnityEngine;

/** Callback for scan status updates. \astarpro */
public delegate void OnScanStatus (Progress progress);
