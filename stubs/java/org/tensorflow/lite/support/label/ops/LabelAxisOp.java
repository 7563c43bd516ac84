// Replacement for the library's LabelAxisOp, written from the bindings' calls: labels axes of a
// TensorBuffer with labels given as lists or read from the app's assets.
package org.tensorflow.lite.support.label.ops;

import android.content.Context;
import java.io.BufferedReader;
import java.io.IOException;
import java.io.InputStreamReader;
import java.nio.charset.StandardCharsets;
import java.util.HashMap;
import java.util.List;
import java.util.Map;
import java.util.stream.Collectors;
import org.tensorflow.lite.support.label.TensorLabel;
import org.tensorflow.lite.support.tensorbuffer.TensorBuffer;

public class LabelAxisOp {
    private final Map<Integer, List<String>> axisLabels;

    protected LabelAxisOp(Builder builder) {
        axisLabels = builder.axisLabels;
    }

    public TensorLabel apply(TensorBuffer buffer) {
        return new TensorLabel(axisLabels, buffer);
    }

    public static class Builder {
        private final Map<Integer, List<String>> axisLabels = new HashMap<>();

        protected Builder() {}

        /** The asset's lines are the labels (UTF-8, blank lines skipped). */
        public Builder addAxisLabel(Context context, int axis, String filePath) throws IOException {
            try (BufferedReader reader = new BufferedReader(new InputStreamReader(context.getAssets().open(filePath), StandardCharsets.UTF_8))) {
                return addAxisLabel(axis, reader.lines().filter(line -> !line.trim().isEmpty()).collect(Collectors.toList()));
            }
        }

        public Builder addAxisLabel(int axis, List<String> labels) {
            axisLabels.put(axis, labels);
            return this;
        }

        public LabelAxisOp build() {
            return new LabelAxisOp(this);
        }
    }
}
