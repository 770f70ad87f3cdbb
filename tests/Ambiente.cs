/*
 * Test fixture that gives each test a fresh work folder and can run the real Form1 on its own STA
 * thread, with helpers that let the test thread reach the UI. The constructor builds the folders,
 * writes the given text to rsc/testador.txt and makes the folder the current directory, so
 * relative paths such as "resultados/T100.txt" or "rsc/config" resolve inside it. Because the
 * current directory is process-wide, the assembly attribute turns off parallel tests. AbreForm1
 * must come before NaTela, Texto or Aberto, since these marshal through the form; Dispose closes
 * the form and waits for its thread.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using CONTROLADOR;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Testes
{
    //----------------------------------------------------------------------
    // Pasta de trabalho nova para cada teste (rsc/, ensaios/, resultados/ e o
    // arquivo do testador simulado) e o Form1 rodando na sua própria thread.
    //----------------------------------------------------------------------
    public class Ambiente : IDisposable
    {
        /// <summary>
        /// Unique folder under the temp path, built from a new GUID, so no test sees files left by
        /// another.
        /// </summary>
        public readonly string pasta;
        /// <summary>
        /// Null until AbreForm1 has run; Dispose uses null to tell whether there is a UI thread to
        /// stop.
        /// </summary>
        public Form1 form;
        private Thread threadTela;

        public Ambiente(string testador = "")
        {
            pasta = Path.Combine(Path.GetTempPath(), "testes-controlador", Guid.NewGuid().ToString("N"));
            foreach (string sub in new[] { "rsc", "ensaios", "resultados" })
                Directory.CreateDirectory(Path.Combine(pasta, sub));
            // The rsc folder is also created beside the executable, not only in the work folder.
            Directory.CreateDirectory(Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "rsc"));
            File.WriteAllText(Path.Combine(pasta, "rsc", "testador.txt"), testador);
            // Later relative reads and writes, in the tests and in Form1, depend on this.
            Directory.SetCurrentDirectory(pasta);
            CONTROLADOR.Debug.abrirLog();
        }

        // Abre o Form1 como Main o abre e espera o Shown terminar.
        public Form1 AbreForm1()
        {
            CONTROLADOR.Debug.fecharLog();
            // Form1 is created inside the thread that runs its message loop, so all its controls
            // belong to that thread.
            threadTela = new Thread(() =>
            {
                form = new Form1();
                Application.Run(form);
            });
            // WinForms needs a single-threaded apartment; background keeps a stuck window from
            // holding the test process open.
            threadTela.SetApartmentState(ApartmentState.STA);
            threadTela.IsBackground = true;
            threadTela.Start();
            // Short-circuit order matters: Invoke needs a window handle, so the UI-thread checks
            // only run once IsHandleCreated is true.
            Espera(() => form != null && form.IsHandleCreated && NaTela(() => form.config != null && form.btnInicia.Parent != null && form.comunicacao.usb != null));
            Thread.Sleep(300);
            return form;
        }

        /// <summary>
        /// Invoke runs the function on the UI thread and blocks the caller until it returns; the
        /// object result is cast back to T.
        /// </summary>
        public T NaTela<T>(Func<T> f)
        {
            return (T)form.Invoke(f);
        }

        public void NaTela(Action a)
        {
            form.Invoke(a);
        }

        // Espera um formulário do tipo T aberto.
        public T Aberto<T>() where T : Form
        {
            T achado = null;
            // The assignment inside the lambda keeps the last value seen, so the form found by the
            // poll is the one returned.
            Espera(() => (achado = NaTela(() => Application.OpenForms.OfType<T>().FirstOrDefault())) != null);
            return achado;
        }

        // Executa a ação nesta thread fechando as caixas de mensagem que ela abrir;
        // retorna os títulos das caixas fechadas.
        public static string FechaCaixas(Action acao)
        {
            string titulos = "";
            // A WinForms timer ticks on this thread's message loop; a modal message box pumps that
            // loop, so the ticks still fire while the box waits.
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                // ToList copies the open modal forms first, so closing them does not change the
                // collection being walked.
                foreach (Form caixa in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList())
                {
                    // Titles build up with a ";" after each, e.g. one box titled "Erro de leitura"
                    // gives "Erro de leitura;".
                    titulos += caixa.Text + ";";
                    caixa.Close();
                }
            };
            timer.Start();
            acao();
            timer.Stop();
            return titulos;
        }

        /// <summary>
        /// Polls every 50 ms and throws TimeoutException once the deadline passes; a condition
        /// already true returns at once, even with zero seconds.
        /// </summary>
        public static void Espera(Func<bool> condicao, int segundos = 60)
        {
            DateTime limite = DateTime.Now.AddSeconds(segundos);
            while (!condicao())
            {
                if (DateTime.Now > limite)
                    throw new TimeoutException("Condição não atingida");
                Thread.Sleep(50);
            }
        }

        public string Texto(Control c)
        {
            return NaTela(() => c.Text);
        }

        public void Dispose()
        {
            // Dispose may run twice, as in TestadorTests where it is called inside the using; the
            // second call finds form null and only closes the log.
            if (form != null)
            {
                // Close goes through BeginInvoke so it runs on the UI thread without blocking
                // here; Join then waits up to 20 seconds for Application.Run to return.
                if (!form.IsDisposed) form.BeginInvoke((MethodInvoker)form.Close);
                threadTela.Join(20000);
                form = null;
            }
            CONTROLADOR.Debug.fecharLog();
        }
    }
}
