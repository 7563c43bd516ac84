/*
 * Checks that Model loads an asset with builder options, and that the Model.Device binding exposes
 * the expected names and lookup.
 */
using System.Linq;
using Android.App;
using Java.Lang;
using Org.Tensorflow.Lite.Support.Model;
using Xunit;

public class ModelTests {
	[Fact]
	public void LoadsModelFromAssets ()
	{
		Model model = new Model.Builder (Application.Context, "model.tflite").SetDevice (Model.Device.Cpu).SetNumThreads (2).Build ();
		// Reads the size of the same asset from the test output directory.
		long length = new System.IO.FileInfo (System.IO.Path.Combine (System.AppContext.BaseDirectory, "Assets", "model.tflite")).Length;

		Assert.Equal ("model.tflite", model.Path);
		// The string form of the model's data buffer shows its limit, so this check proves the
		// buffer spans the whole file.
		Assert.Contains ($"lim={length} ", model.Data.ToString ());
		model.Close ();
		// An unknown asset makes the builder constructor throw.
		Assert.Throws<Throwable> (() => new Model.Builder (Application.Context, "missing.tflite"));
	}

	[Fact]
	public void PicksDevices ()
	{
		Assert.Equal (new[] { "CPU", "GPU", "NNAPI" }, Model.Device.Values ().Select (d => d.ToString ()));
		Assert.Equal ("GPU", Model.Device.ValueOf ("GPU").ToString ());
		Assert.Equal (Model.Device.Gpu.ToString (), Model.Device.ValueOf ("GPU").ToString ());
		// Lookup by a name that isn't in the enum throws.
		Assert.Contains ("IllegalArgumentException", Assert.Throws<Throwable> (() => Model.Device.ValueOf ("TPU")).Message);
	}
}
