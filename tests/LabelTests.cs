/*
 * Tests the TensorFlow Lite support library's labelling through its C# bindings. TensorLabel pairs
 * names with the entries of one axis of a float tensor, and LabelAxisOp builds the same pairing
 * from an asset file or a list before applying it to a tensor. Tensor builds the fixed-size inputs
 * and Values flattens a label's float map so it can be compared. Failure checks look for the Java
 * exception class name in the message of the thrown Throwable.
 */
using System.Collections.Generic;
using System.Linq;
using Android.App;
using Java.Lang;
using Org.Tensorflow.Lite;
using Org.Tensorflow.Lite.Support.Label;
using Org.Tensorflow.Lite.Support.Label.Ops;
using Org.Tensorflow.Lite.Support.Tensorbuffer;
using Xunit;

public class LabelTests {
	/// <summary>
	/// Every builder in these tests is created through this subclass, which adds nothing to
	/// LabelAxisOp.Builder.
	/// </summary>
	class LabelsBuilder : LabelAxisOp.Builder {}

	/// <summary>
	/// The order matters: cat, dog and bird name indices 0, 1 and 2 of the labelled axis.
	/// </summary>
	static readonly string[] Animals = { "cat", "dog", "bird" };

	static TensorBuffer Tensor (int[] shape, params float[] values)
	{
		TensorBuffer tensor = TensorBuffer.CreateFixedSize (shape, DataType.Float32);
		tensor.LoadArray (values);
		return tensor;
	}

	/// <summary>
	/// Unboxes each Java Float so the result compares by value against a plain dictionary.
	/// </summary>
	static Dictionary<string, float> Values (TensorLabel label) =>
		label.MapWithFloatValue.ToDictionary (entry => entry.Key, entry => entry.Value.FloatValue ());

	[Fact]
	public void LabelsTensors ()
	{
		var scores = new TensorLabel (Animals, Tensor (new[] { 1, 3 }, 0.1f, 0.7f, 0.2f));
		// The keys come back in the same order as the labels.
		Assert.Equal (Animals, scores.MapWithFloatValue.Keys);
		Assert.Equal (new Dictionary<string, float> { ["cat"] = 0.1f, ["dog"] = 0.7f, ["bird"] = 0.2f }, Values (scores));

		// Labels axis 0, so the two names label the two rows.
		var rows = new Dictionary<Integer, IList<string>> { [new Integer (0)] = new[] { "even", "odd" } };
		// Values fill the tensor row by row: row 0 holds 0, 2, 4 and becomes "even", and row 1
		// holds 1, 3, 5 and becomes "odd".
		var byRow = new TensorLabel (rows, Tensor (new[] { 2, 3 }, 0, 2, 4, 1, 3, 5)).MapWithTensorBuffer;
		Assert.Equal (new[] { 0f, 2f, 4f }, byRow ["even"].FloatArray);
		Assert.Equal (new[] { 1f, 3f, 5f }, byRow ["odd"].FloatArray);

		// Two labels for an axis of size 3 are rejected in the constructor.
		Assert.Contains ("IllegalArgumentException", Assert.Throws<Throwable> (() => new TensorLabel (new[] { "cat", "dog" }, Tensor (new[] { 1, 3 }, 1, 2, 3))).Message);
		// Float values need every axis but the labelled one to have size 1.
		Assert.Contains ("IllegalStateException", Assert.Throws<Throwable> (() => new TensorLabel (rows, Tensor (new[] { 2, 3 }, 0, 2, 4, 1, 3, 5)).MapWithFloatValue).Message);
	}

	[Fact]
	public void LabelAxisOpReadsLabelsFromAssets ()
	{
		TensorBuffer scores = Tensor (new[] { 1, 3 }, 0.1f, 0.7f, 0.2f);
		// Axis 1 is labelled from the labels.txt asset, one label per line, which must list the
		// same names in the same order as Animals.
		TensorLabel fromFile = new LabelsBuilder ().AddAxisLabel (Application.Context, 1, "labels.txt").Build ().Apply (scores);
		TensorLabel fromList = new LabelsBuilder ().AddAxisLabel (1, Animals).Build ().Apply (scores);

		Assert.Equal (new Dictionary<string, float> { ["cat"] = 0.1f, ["dog"] = 0.7f, ["bird"] = 0.2f }, Values (fromFile));
		Assert.Equal (Values (fromFile), Values (fromList));
		// A missing asset fails in AddAxisLabel itself, before Build is reached.
		Assert.Contains ("FileNotFoundException", Assert.Throws<Throwable> (() => new LabelsBuilder ().AddAxisLabel (Application.Context, 1, "missing.txt")).Message);
	}
}
