/*
 * Each picture is made on request by Blank as a new blank bitmap of the size its control shows.
 * Every accessor builds its own Bitmap object on each call rather than sharing one, so two calls
 * for the same picture give two separate images. A caller that swaps an image out holds the one it
 * was given.
 */
using System.Drawing;

/// <summary>
/// The program's pictures. The art is not part of this code, so each one is a blank placeholder
/// bitmap of the size its control shows.
/// </summary>
public static class ImageResources
{
    /// <summary>
    /// Bitmap(width, height) throws ArgumentException for a zero or negative size, so every size
    /// passed in below is positive.
    /// </summary>
    private static Image Blank(int width, int height)
    {
        return new Bitmap(width, height);
    }

    public static Image Form_Icon() { return Blank(100, 97); }
    public static Image Form_topruh() { return Blank(100, 97); }
    public static Image sub_exit() { return Blank(48, 48); }
    public static Image sub_ver() { return Blank(48, 48); }
    public static Image sub_hor() { return Blank(48, 48); }
    public static Image sub_cascade() { return Blank(48, 48); }
    public static Image left_page() { return Blank(24, 24); }
    public static Image restart() { return Blank(24, 24); }
    public static Image sys_logout() { return Blank(48, 48); }
    public static Image sys_config() { return Blank(24, 24); }
    public static Image sys_auto() { return Blank(48, 48); }
    public static Image sys_connect() { return Blank(48, 48); }
    public static Image Logo() { return Blank(65, 59); }
    public static Image BusyAnimation() { return Blank(49, 50); }
    public static Image LocalLink() { return Blank(86, 42); }
    public static Image RemoteLink() { return Blank(86, 42); }
    public static Image ReceiveStatus() { return Blank(42, 29); }
    public static Image ClearIcon() { return Blank(40, 40); }
    public static Image SendIcon() { return Blank(16, 16); }
    public static Image SaveIcon() { return Blank(40, 40); }
    public static Image HelpLogo() { return Blank(56, 52); }
    /// <summary>
    /// Both logo variants share the 376 by 131 size, so either can fill the same box without a
    /// resize.
    /// </summary>
    public static Image LogoDefault() { return Blank(376, 131); }
    public static Image LogoTransparent() { return Blank(376, 131); }
    public static Image SuccessIcon() { return Blank(38, 38); }
}
