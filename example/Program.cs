// Plays the app: loads the model from its assets, runs it on three scores and labels the result.
using System;
using System.Collections.Generic;
using Android.App;
using Android.Content;
using Org.Tensorflow.Lite;
using Org.Tensorflow.Lite.Support.Label;
using Org.Tensorflow.Lite.Support.Label.Ops;
using Org.Tensorflow.Lite.Support.Model;
using Org.Tensorflow.Lite.Support.Tensorbuffer;

Context context = Application.Context;
// Loads model.tflite from the app's assets to run on the CPU with two threads; Close is called
// only after Run has filled the output.
Model model = new Model.Builder (context, "model.tflite").SetDevice (Model.Device.Cpu).SetNumThreads (2).Build ();
Console.WriteLine ($"Path: {model.Path}");
Console.WriteLine ($"Data: {model.Data}");

TensorBuffer input = TensorBuffer.CreateFixedSize (new[] { 1, 3 }, DataType.Float32);
input.LoadArray (new[] { 0.1f, 0.7f, 0.2f });
TensorBuffer output = TensorBuffer.CreateFixedSize (new[] { 1, 3 }, DataType.Float32);
// Run reads the input's backing ByteBuffer and writes into output's backing buffer at output index
// 0, so output holds the three scores with no copy back.
model.Run (new Java.Lang.Object[] { input.Buffer }, new Dictionary<Java.Lang.Integer, Java.Lang.Object> { [new Java.Lang.Integer (0)] = output.Buffer });
model.Close ();

// Labels from labels.txt go on axis 1, the axis of length 3, so each printed entry pairs a label
// with an output score.
TensorLabel labels = new LabelsBuilder ().AddAxisLabel (context, 1, "labels.txt").Build ().Apply (output);
foreach (KeyValuePair<string, Java.Lang.Float> entry in labels.MapWithFloatValue)
	Console.WriteLine ($"{entry.Key}: {entry.Value.FloatValue ()}");

class LabelsBuilder : LabelAxisOp.Builder {}
