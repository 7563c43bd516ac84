// Replacement for the library's TensorBuffer, written from the bindings' calls: a float tensor
// of fixed shape over a direct ByteBuffer in native byte order.
package org.tensorflow.lite.support.tensorbuffer;

import java.nio.ByteBuffer;
import java.nio.ByteOrder;
import java.util.Arrays;
import org.tensorflow.lite.DataType;

public class TensorBuffer {
    private final int[] shape;
    private final int flatSize;
    private final ByteBuffer buffer;

    private TensorBuffer(int[] shape) {
        this.shape = shape.clone();
        flatSize = Arrays.stream(shape).reduce(1, (a, b) -> a * b);
        buffer = ByteBuffer.allocateDirect(flatSize * 4).order(ByteOrder.nativeOrder());
    }

    public static TensorBuffer createFixedSize(int[] shape, DataType dataType) {
        return new TensorBuffer(shape);
    }

    public int[] getShape() {
        return shape.clone();
    }

    /** The backing buffer itself, not a copy. */
    public ByteBuffer getBuffer() {
        return buffer;
    }

    public void loadArray(float[] src) {
        if (src.length != flatSize) {
            throw new IllegalArgumentException("The array has " + src.length + " values, the shape " + Arrays.toString(shape) + " needs " + flatSize + ".");
        }
        buffer.asFloatBuffer().put(src);
    }

    public float[] getFloatArray() {
        float[] values = new float[flatSize];
        buffer.asFloatBuffer().get(values);
        return values;
    }
}
