// Other names the generated messages use for the same protocol types.
global using ScanMode = App.Variables.ScanResolutionPreset;
global using ScanTarget = App.Variables.ScanDefaults;
global using TripleDoubleValue = App.Variables.Td64TripleValue;
global using EstimateContext = App.Variables.FrameKind;
global using StopMeasureRequest = App.Variables.StopMeasureRequest2;
