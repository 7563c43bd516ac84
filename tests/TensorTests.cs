/*
 * Tests loading and reading float TensorBuffers, and runs the asset model, whose output is
 * expected to equal its input. Tensor always builds a buffer of shape [1, n] from its n values.
 */
using System.Collections.Generic;
using Android.App;
using Java.Lang;
using Org.Tensorflow.Lite;
using Org.Tensorflow.Lite.Support.Model;
using Org.Tensorflow.Lite.Support.Tensorbuffer;
using Xunit;

public class TensorTests {
	static TensorBuffer Tensor (params float[] values)
	{
		TensorBuffer tensor = TensorBuffer.CreateFixedSize (new[] { 1, values.Length }, DataType.Float32);
		tensor.LoadArray (values);
		return tensor;
	}

	[Fact]
	public void LoadsAndReadsFloats ()
	{
		Assert.Equal (new[] { 0.5f, -1f, 2.25f }, Tensor (0.5f, -1f, 2.25f).FloatArray);
		TensorBuffer tensor = TensorBuffer.CreateFixedSize (new[] { 1, 3 }, DataType.Float32);
		// Two values can't fill a fixed buffer of three elements, so LoadArray throws.
		Assert.Contains ("IllegalArgumentException", Assert.Throws<Throwable> (() => tensor.LoadArray (new[] { 1f, 2f })).Message);
	}

	[Fact]
	public void RunsModelIntoOutputs ()
	{
		Model model = new Model.Builder (Application.Context, "model.tflite").Build ();
		TensorBuffer input = Tensor (0.1f, 0.7f, 0.2f);
		TensorBuffer output = Tensor (0f, 0f, 0f);
		// Inputs are passed by position and outputs are keyed by output index. The model writes
		// into output's own buffer, so output.FloatArray shows the result.
		var inputs = new Object[] { input.Buffer };
		var outputs = new Dictionary<Integer, Object> { [new Integer (0)] = output.Buffer };

		model.Run (inputs, outputs);
		// The model passes 0.1, 0.7 and 0.2 through unchanged.
		Assert.Equal (new[] { 0.1f, 0.7f, 0.2f }, output.FloatArray);
		model.Close ();
		// After Close, running the same model again throws.
		Assert.Contains ("IllegalStateException", Assert.Throws<Throwable> (() => model.Run (inputs, outputs)).Message);
	}
}
