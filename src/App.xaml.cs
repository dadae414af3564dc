using System.Windows;

namespace ColorCounter {
    public partial class App : Application {
    }
}
