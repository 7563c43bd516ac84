// Replacement for the library's TensorLabel, written from the bindings' calls: labels for axes
// of a TensorBuffer.
package org.tensorflow.lite.support.label;

import java.util.Arrays;
import java.util.Collections;
import java.util.LinkedHashMap;
import java.util.List;
import java.util.Map;
import org.tensorflow.lite.DataType;
import org.tensorflow.lite.support.tensorbuffer.TensorBuffer;

public class TensorLabel {
    private final Map<Integer, List<String>> axisLabels;
    private final TensorBuffer tensorBuffer;
    private final int[] shape;

    /** Each key is an axis of the buffer, with as many labels as that axis's size. */
    public TensorLabel(Map<Integer, List<String>> axisLabels, TensorBuffer tensorBuffer) {
        shape = tensorBuffer.getShape();
        for (Map.Entry<Integer, List<String>> entry : axisLabels.entrySet()) {
            int axis = entry.getKey();
            if (axis < 0 || axis >= shape.length || entry.getValue().size() != shape[axis]) {
                throw new IllegalArgumentException(entry.getValue().size() + " labels do not fit axis " + axis + " of the shape " + Arrays.toString(shape) + ".");
            }
        }
        this.axisLabels = axisLabels;
        this.tensorBuffer = tensorBuffer;
    }

    /** Labels the first axis whose size is over 1. */
    public TensorLabel(List<String> axisLabels, TensorBuffer tensorBuffer) {
        this(Collections.singletonMap(firstAxisOverOne(tensorBuffer.getShape()), axisLabels), tensorBuffer);
    }

    private static int firstAxisOverOne(int[] shape) {
        for (int axis = 0; axis < shape.length; axis++) {
            if (shape[axis] > 1) {
                return axis;
            }
        }
        throw new IllegalArgumentException("The shape " + Arrays.toString(shape) + " has no axis of size over 1.");
    }

    /** Label to value, in label order, for one labelled axis with every other axis of size 1. */
    public Map<String, Float> getMapWithFloatValue() {
        int axis = labelledAxis();
        float[] values = tensorBuffer.getFloatArray();
        if (values.length != shape[axis]) {
            throw new IllegalStateException("Every axis but the labelled one must have size 1.");
        }
        Map<String, Float> result = new LinkedHashMap<>();
        List<String> labels = axisLabels.get(axis);
        for (int i = 0; i < labels.size(); i++) {
            result.put(labels.get(i), values[i]);
        }
        return result;
    }

    /** Label to a TensorBuffer of that label's slice along the one labelled axis. */
    public Map<String, TensorBuffer> getMapWithTensorBuffer() {
        int axis = labelledAxis();
        float[] values = tensorBuffer.getFloatArray();
        int outer = 1;
        int inner = 1;
        int[] sliceShape = new int[shape.length - 1];
        for (int i = 0; i < shape.length; i++) {
            if (i < axis) {
                outer *= shape[i];
            } else if (i > axis) {
                inner *= shape[i];
            }
            if (i != axis) {
                sliceShape[i < axis ? i : i - 1] = shape[i];
            }
        }
        Map<String, TensorBuffer> result = new LinkedHashMap<>();
        List<String> labels = axisLabels.get(axis);
        for (int label = 0; label < labels.size(); label++) {
            float[] slice = new float[outer * inner];
            for (int o = 0; o < outer; o++) {
                System.arraycopy(values, (o * shape[axis] + label) * inner, slice, o * inner, inner);
            }
            TensorBuffer buffer = TensorBuffer.createFixedSize(sliceShape, DataType.FLOAT32);
            buffer.loadArray(slice);
            result.put(labels.get(label), buffer);
        }
        return result;
    }

    private int labelledAxis() {
        if (axisLabels.size() != 1) {
            throw new IllegalStateException("Needs exactly one labelled axis, not " + axisLabels.size() + ".");
        }
        return axisLabels.keySet().iterator().next();
    }
}
