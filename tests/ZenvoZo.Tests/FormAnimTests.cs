using System.Drawing;
using System.Windows.Forms;
using FormAnim;
using Xunit;

namespace ZenvoZo.Tests
{
    [Collection("App")]
    public class FormAnimTests
    {
        private AppFixture app;

        public FormAnimTests(AppFixture app)
        {
            this.app = app;
        }

        private Form NewForm()
        {
            return app.Ui(() =>
            {
                Form f = new Form();
                f.StartPosition = FormStartPosition.Manual;
                f.Bounds = new Rectangle(200, 150, 300, 200);
                f.Show();
                return f;
            });
        }

        [Fact]
        public void ShakeItMovesTheFormAndPutsItBack()
        {
            Form f = NewForm();
            Point start = app.Ui(() => f.Location);
            bool moved = false;
            app.Ui(() =>
            {
                f.Move += delegate { moved |= f.Location != start; };
                new FormAnimations(f).ShakeIt(300);
            });
            Assert.True(moved);
            Assert.Equal(start, app.Ui(() => f.Location));
            app.Ui(() => f.Close());
        }

        [Fact]
        public void ShowingEndsInPlaceAndHidingLeavesThePlaceAsItWas()
        {
            Form f = NewForm();
            Rectangle place = app.Ui(() => f.Bounds);
            app.Ui(() => f.Hide());
            bool startedLeft = false;
            app.Ui(() =>
            {
                f.Move += delegate { startedLeft |= f.Right <= 0; };
                new FormAnimations(f).Animate(Constantes.Left2Right, true, 200);
            });
            Assert.True(startedLeft);
            Assert.True(app.Ui(() => f.Visible));
            Assert.Equal(place, app.Ui(() => f.Bounds));

            app.Ui(() => new FormAnimations(f).Animate(Constantes.GrowMoveXY, false, 200));
            Assert.False(app.Ui(() => f.Visible));
            Assert.Equal(place, app.Ui(() => f.Bounds));

            app.Ui(() => new FormAnimations(f).Animate(Constantes.FadeIn, false, 200));
            Assert.True(app.Ui(() => f.Visible && f.Opacity == 1));
            app.Ui(() => new FormAnimations(f).Animate(Constantes.FadeOut, true, 200));
            Assert.False(app.Ui(() => f.Visible));
            Assert.Equal(1, app.Ui(() => f.Opacity));
            app.Ui(() => f.Close());
        }
    }
}
