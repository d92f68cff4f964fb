/*
 * Read-only device facts for shared code: platform, connectivity and Wi-Fi, large screen,
 * application version, ability to text, mail or phone, and a document folder path.
 */
namespace CyveNix.Core {
    public interface IDevice {
        bool isAndroid {
            get;
        }
        bool isIOs {
            get;
        }
        bool isWindowsPhone {
            get;
        }
        bool isConnected {
            get;
        }
        bool isConnectedOverWifi {
            get;
        }
        bool isLargeScreen {
            get;
        }
        string ApplicationVersion {
            get;
        }
        bool CanSendText { get; }
        bool CanSendMail { get; }
        bool CanPhone { get; }
        string DocumentDiretory { get; }
    }
}
