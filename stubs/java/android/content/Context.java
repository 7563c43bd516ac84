// Stand-in for Android's Context: just the app's assets, read from a folder.
package android.content;

import android.content.res.AssetManager;

public class Context {
    private final AssetManager assets;

    public Context(String assetsDir) {
        assets = new AssetManager(assetsDir);
    }

    public AssetManager getAssets() {
        return assets;
    }
}
