using System.Windows.Input;

namespace Solribex.Maquina.Controladores.ModeloAplicacao.Veiculo.Utils;

/// <summary>
/// Comando que executa a ação recebida; Execute() e Execute(null) têm o mesmo efeito.
/// </summary>
public class Comando(Action<object> acao) : ICommand
{
    public Comando(Action acao) : this(_ => acao())
    {
    }

    public event EventHandler CanExecuteChanged;

    public bool CanExecute(object parameter) => true;

    public void Execute(object parameter = null) => acao(parameter);
}
