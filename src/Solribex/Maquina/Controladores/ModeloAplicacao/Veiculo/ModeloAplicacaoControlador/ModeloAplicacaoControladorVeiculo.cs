/*
 * Holds guidance state built from the positions that a ControladorVeiculo reports. Inicializar
 * subscribes to PosicaoAlterada. Each report extends any curve and any boundary being recorded,
 * adding points at least PassoGravacao apart, and then notifies PosicaoVeiculo. Commands change
 * the state. A finished line becomes linhaAtual, the guide shown, and is also appended to
 * LinhasGuardadas, which is written back to the registro and saved on every add or remove.
 * Bindings follow changes through PropertyChanged. LinhaCriada, BordaduraFinalizada and
 * BordaduraNaoCriada are posted to the synchronization context. Finalizar removes the handler.
 */
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Text.Json;
using Avalonia;
using Solribex.Maquina.Cadastro.Mapas.Avalonia.Shapes;
using Solribex.Maquina.Controladores.ModeloAplicacao.Veiculo.Enums;
using Solribex.Maquina.Controladores.ModeloAplicacao.Veiculo.Utils;
using Solribex.Maquina.Dispositivos;

namespace Solribex.Maquina.Controladores.ModeloAplicacao.Veiculo.ModeloAplicacaoControlador;

/// <summary>
/// Calcula a guia a partir das posições que o controlador informa: linhas AB retas e curvas, curva
/// livre, bordadura, bandeiras e linhas guardadas no registro. Posições em metros (leste, norte).
/// </summary>
public class ModeloAplicacaoControladorVeiculo : IModeloAplicacaoControladorVeiculoGuia, IFonteMapa
{
    /// <summary>
    /// Decides what MarcarPontoB builds. It stays RetaAb until a type command or GravarCurvaLivre
    /// changes it.
    /// </summary>
    private enum TipoDeLinha { RetaAb, CurvaAb, CurvaLivre }

    /// <summary>Um ponto só entra num trajeto gravado quando dista ao menos isto do anterior.</summary>
    private const double PassoGravacao = 0.5;

    private readonly Registro registro;
    private TipoDeLinha tipoDeLinha;
    private Point? pontoA;
    /// <summary>
    /// Non-null while a curve is being recorded: from point A for CurvaAb, or from the start of a
    /// free curve. It always holds at least its first point, which trajeto[^1] in OnPosicaoAlterada
    /// relies on.
    /// </summary>
    private List<Point> trajeto;
    private bool curvaPausada;
    /// <summary>
    /// The guide that Linhas yields first. It can equal a saved line, because CriarLinha puts the
    /// same points in both.
    /// </summary>
    private List<Point> linhaAtual = [];
    private List<Point> bordadura = [];
    /// <summary>
    /// Copied from BufferBordadura when a boundary starts, so changing BufferBordadura during
    /// recording does not change the side.
    /// </summary>
    private BufferBordadura ladoBordadura;
    private bool exibirBordadura = true;
    private bool showAllLines = true;
    private bool perspectiveMode;
    private bool navigationMode;
    private LinhaGuardada linhaGuardadaSelecionada;

    public ModeloAplicacaoControladorVeiculo(Registro registro)
    {
        this.registro = registro;
        // A copy of the registro's list, taken once. GuardarLinhas writes it back.
        LinhasGuardadas = new(registro.LinhasGuardadas);
    }

    public event PropertyChangedEventHandler PropertyChanged;
    public event Action LinhaCriada;
    public event Action BordaduraFinalizada;
    public event Action BordaduraNaoCriada;

    public ControladorVeiculo Controlador { get; private set; }
    public ParametrosControlador Parametros => registro.Parametros;
    public ObservableCollection<LinhaGuardada> LinhasGuardadas { get; }
    public List<Point> Bandeiras { get; } = [];
    public bool LinhaAbCriada { get; private set; }
    public bool CriandoBordadura { get; private set; }
    public bool BordaduraPausada { get; private set; }
    public bool BordaduraCriada { get; private set; }
    public BufferBordadura BufferBordadura { get; set; }
    public bool ExibirImagemBandeira { get; set; } = true;
    public string ArquivoLinhaSelecionado { get; set; }
    public string ArquivoBordaduraSelecionado { get; set; }
    public string[] ArquivosLinhas => ListarArquivos("linhas");
    public string[] ArquivosBordaduras => ListarArquivos("bordaduras");

    /// <summary>A posição da antena somada às correções de realinhamento.</summary>
    public Point PosicaoVeiculo => Controlador is null ? default
        : new(Controlador.X + (Parametros.CorrecaoDeRealinhamentoX ?? 0), Controlador.Y + (Parametros.CorrecaoDeRealinhamentoY ?? 0));

    /// <summary>
    /// Without a controller the heading defaults to π/2, and Deslocar then takes (-1, 0) as the
    /// left direction.
    /// </summary>
    public double RumoVeiculo => Controlador?.Rumo ?? Math.PI / 2;

    /// <summary>Onde começou a linha em criação: o ponto A, ou o início da curva livre.</summary>
    public Point? PontoInicial => pontoA ?? (trajeto is { Count: > 0 } ? trajeto[0] : null);

    /// <summary>
    /// The current line and the curve in progress always come first, even when empty. Saved lines
    /// follow: all of them, or only the selected one when ShowAllLines is false. The sequence is
    /// rebuilt on every enumeration.
    /// </summary>
    public IEnumerable<IReadOnlyList<Point>> Linhas => new[] { linhaAtual, trajeto ?? [] }
        .Concat(LinhasGuardadas.Where(l => ShowAllLines || l == LinhaGuardadaSelecionada).Select(Pontos));

    public IReadOnlyList<Point> Bordadura => bordadura;
    IReadOnlyList<Point> IFonteMapa.Bandeiras => Bandeiras;

    public LinhaGuardada LinhaGuardadaSelecionada
    {
        get => linhaGuardadaSelecionada;
        set => Definir(ref linhaGuardadaSelecionada, value);
    }

    public bool ExibirBordadura
    {
        get => exibirBordadura;
        private set => Definir(ref exibirBordadura, value);
    }

    public bool ShowAllLines
    {
        get => showAllLines;
        set => Definir(ref showAllLines, value);
    }

    public bool PerspectiveMode => perspectiveMode;

    public bool NavigationMode
    {
        get => navigationMode;
        set => Definir(ref navigationMode, value);
    }

    /// <summary>
    /// Each of these properties creates a new Comando on every read.
    /// </summary>
    public Comando ComandoTipoDeLinhaRetaAb => new(() => DefinirTipoDeLinha(TipoDeLinha.RetaAb));
    public Comando ComandoTipoDeLinhaCurvaAb => new(() => DefinirTipoDeLinha(TipoDeLinha.CurvaAb));
    public Comando ComandoTipoDeLinhaCurvaLivre => new(() => DefinirTipoDeLinha(TipoDeLinha.CurvaLivre));
    public Comando ComandoCancelar => new(Cancelar);
    public Comando ComandoMarcarPontoA => new(MarcarPontoA);
    public Comando ComandoMarcarPontoB => new(MarcarPontoB);
    public Comando ComandoGravarCurvaLivre => new(GravarCurvaLivre);
    public Comando ComandoPausarGravacao => new(PausarGravacao);
    /// <summary>
    /// Only clears the pause and shows the boundary. Recording starts with ComandoIniciarBordadura.
    /// </summary>
    public Comando ComandoIniciarMenuBordadura => new(() =>
    {
        BordaduraPausada = false;
        ExibirBordadura = true;
    });
    public Comando ComandoIniciarBordadura => new(IniciarBordadura);
    public Comando ComandoFecharBordadura => new(FecharBordadura);
    public Comando ComandoCancelarBordadura => new(CancelarBordadura);
    public Comando ComandoMostrarEsconderBordadura => new(() => ExibirBordadura = !ExibirBordadura);
    public Comando ComandoMarcarBandeira => new(() =>
    {
        // The flag goes at the corrected position, with realignment included.
        Bandeiras.Add(PosicaoVeiculo);
        Notificar(nameof(Bandeiras));
    });
    public Comando ComandoPintarLinhaAbGuardadaSelecionada => new(() =>
    {
        if (LinhaGuardadaSelecionada is null) return;
        // Shows the selected saved line as the guide without saving it again. Any point A or curve
        // in progress is left as it is.
        linhaAtual = Pontos(LinhaGuardadaSelecionada);
        LinhaAbCriada = true;
        ShowAllLines = true;
    });
    public Comando ComandoRemoverLinhaGuardadaSelecionada => new(() =>
    {
        if (LinhaGuardadaSelecionada is null) return;
        LinhasGuardadas.Remove(LinhaGuardadaSelecionada);
        LinhaGuardadaSelecionada = null;
        GuardarLinhas();
    });
    public Comando ComandoImportarLinhaSelecionada => new(() =>
    {
        // CriarLinha also adds the imported points as a new saved line named after the file. For
        // example, it becomes "campo 4" when three lines are already saved.
        if (ArquivoLinhaSelecionado is not null) CriarLinha(LerArquivo("linhas", ArquivoLinhaSelecionado), ArquivoLinhaSelecionado);
    });
    public Comando ComandoCarregarBordaduraImportada => new(() =>
    {
        if (ArquivoBordaduraSelecionado is null) return;
        // Any boundary being recorded or already loaded is discarded first.
        CancelarBordadura();
        bordadura = LerArquivo("bordaduras", ArquivoBordaduraSelecionado);
        // Repeats the first point to close the polygon, as FecharBordadura does, so the report's
        // count minus one equals the corners.
        bordadura.Add(bordadura[0]);
        BordaduraCriada = true;
        ExibirBordadura = true;
        Notificar(nameof(Bordadura));
    });

    /// <summary>Desloca o veículo em relação às linhas pelo vetor "x,y" em metros; "0,0" zera as correções.</summary>
    public Comando ComandoRealinhar => new(parametro =>
    {
        var passo = Point.Parse((string)parametro);
        // A null correction counts as zero. Sending "0.5,0" twice gives an X correction of 1 and a
        // Y correction of 0, while "0,0" resets both to null. The correction moves PosicaoVeiculo,
        // so later recorded points and flags include it.
        Parametros.CorrecaoDeRealinhamentoX = passo.X == 0 && passo.Y == 0 ? null : (Parametros.CorrecaoDeRealinhamentoX ?? 0) + passo.X;
        Parametros.CorrecaoDeRealinhamentoY = passo.X == 0 && passo.Y == 0 ? null : (Parametros.CorrecaoDeRealinhamentoY ?? 0) + passo.Y;
        Notificar(nameof(PosicaoVeiculo));
    });

    /// <summary>Desloca a bordadura pelo vetor "x,y" em metros.</summary>
    public Comando ComandoRealinharBordadura => new(parametro =>
    {
        var passo = Point.Parse((string)parametro);
        // Every point moves by the same vector, so a closed boundary stays closed.
        bordadura = bordadura.Select(p => p + passo).ToList();
        Notificar(nameof(Bordadura));
    });

    /// <summary>Passa a guia para a passada vizinha, uma largura de implemento à esquerda (1) ou à direita (-1).</summary>
    public Comando ComandoManobra => new(parametro =>
    {
        // The parameter multiplies the implement width: "1" shifts by +width and "-1" by -width.
        var deslocamento = Parametros.LarguraImplemento * int.Parse((string)parametro);
        linhaAtual = linhaAtual.Select((p, i) =>
        {
            // Each point moves along the normal (-dy, dx) of the chord between its neighbours, and
            // the end points use their single adjacent segment. For example, take the line (0,0)
            // to (10,0), width 6 and parameter "1": the direction is (10,0), and its normal (0,10)
            // scaled by 6/10 gives (0,6), so the line moves to y = 6. A point whose neighbours
            // coincide has a zero-length chord and stays put.
            var direcao = linhaAtual[Math.Min(i + 1, linhaAtual.Count - 1)] - linhaAtual[Math.Max(i - 1, 0)];
            var comprimento = Math.Sqrt(direcao.X * direcao.X + direcao.Y * direcao.Y);
            return comprimento == 0 ? p : p + new Point(-direcao.Y, direcao.X) * (deslocamento / comprimento);
        }).ToList();
        // Only linhaAtual changes; the saved line it came from keeps its points.
        Notificar(nameof(Linhas));
    });

    /// <summary>Avisa que as listas de arquivos da pasta de dados devem ser lidas de novo.</summary>
    public void ListarArquivos()
    {
        // The file-list properties scan the folder on every read, so raising these names makes
        // bindings fetch fresh lists.
        Notificar(nameof(ArquivosLinhas));
        Notificar(nameof(ArquivosBordaduras));
    }

    public void SetPerspectiveMode(bool perspectiveMode)
    {
        // The name is passed explicitly, because the caller name here would be SetPerspectiveMode.
        Definir(ref this.perspectiveMode, perspectiveMode, nameof(PerspectiveMode));
    }

    public void Inicializar(ControladorVeiculo controlador)
    {
        Controlador = controlador;
        // Pair this call with Finalizar, which removes the handler from the controller held in
        // Controlador.
        controlador.PosicaoAlterada += OnPosicaoAlterada;
        Notificar(nameof(PosicaoVeiculo));
    }

    public void Finalizar()
    {
        if (Controlador is not null) Controlador.PosicaoAlterada -= OnPosicaoAlterada;
        Controlador = null;
    }

    private void OnPosicaoAlterada(object sender, EventArgs e)
    {
        // Read once, so the curve and the boundary use the same position in this update.
        var posicao = PosicaoVeiculo;
        // A point is kept only when it is at least 0.5 m from the last kept one. For example,
        // moving 0.3 m twice adds a point after the second move, 0.6 m away.
        if (trajeto is not null && !curvaPausada && Point.Distance(trajeto[^1], posicao) >= PassoGravacao)
        {
            trajeto.Add(posicao);
        }

        if (CriandoBordadura && !BordaduraPausada)
        {
            // Boundary points are offset to the chosen side before the same spacing test.
            var ponto = Deslocar(posicao);
            if (bordadura.Count == 0 || Point.Distance(bordadura[^1], ponto) >= PassoGravacao) bordadura.Add(ponto);
        }

        Notificar(nameof(PosicaoVeiculo));
    }

    private void DefinirTipoDeLinha(TipoDeLinha tipo)
    {
        // Changing the type discards any point A, curve or boundary in progress.
        Cancelar();
        tipoDeLinha = tipo;
    }

    /// <summary>Descarta a linha e a bordadura que estejam por terminar; as já criadas ficam.</summary>
    private void Cancelar()
    {
        pontoA = null;
        trajeto = null;
        curvaPausada = false;
        if (CriandoBordadura) CancelarBordadura();
        Notificar(nameof(Linhas));
    }

    /// <summary>Marcar A substitui a linha atual; na curva AB o trajeto passa a ser gravado desde A.</summary>
    private void MarcarPontoA()
    {
        // Marking A clears the current guide. Unless the type is CurvaAb, it also stops any
        // free-curve recording by setting trajeto to null.
        pontoA = PosicaoVeiculo;
        linhaAtual = [];
        LinhaAbCriada = false;
        trajeto = tipoDeLinha == TipoDeLinha.CurvaAb ? [PosicaoVeiculo] : null;
        Notificar(nameof(Linhas));
    }

    private void MarcarPontoB()
    {
        if (pontoA is not { } a) return;
        // For CurvaAb, the recorded path is closed at the current position. For RetaAb, and for
        // CurvaLivre with an A marked, the line is just A and the current position. The enum name,
        // such as "RetaAb", becomes the saved name's prefix.
        CriarLinha(tipoDeLinha == TipoDeLinha.CurvaAb ? AtePosicaoAtual(trajeto) : [a, PosicaoVeiculo], tipoDeLinha.ToString());
    }

    /// <summary>A primeira chamada começa a gravar a curva livre; a seguinte a termina e guarda.</summary>
    private void GravarCurvaLivre()
    {
        // Finishing requires the type to still be CurvaLivre and a trajeto to exist. It ends the
        // path at the current position and saves it.
        if (tipoDeLinha == TipoDeLinha.CurvaLivre && trajeto is not null)
        {
            CriarLinha(AtePosicaoAtual(trajeto), tipoDeLinha.ToString());
            return;
        }

        // The type is set directly without Cancelar, so a marked point A stays.
        tipoDeLinha = TipoDeLinha.CurvaLivre;
        curvaPausada = false;
        trajeto = [PosicaoVeiculo];
    }

    /// <summary>Pausa ou retoma a gravação em curso: a da curva livre, senão a da bordadura.</summary>
    private void PausarGravacao()
    {
        // A free curve takes priority, and with neither recording active the call does nothing.
        if (tipoDeLinha == TipoDeLinha.CurvaLivre && trajeto is not null) curvaPausada = !curvaPausada;
        else if (CriandoBordadura) BordaduraPausada = !BordaduraPausada;
    }

    /// <summary>O trajeto gravado terminado na posição atual.</summary>
    private List<Point> AtePosicaoAtual(List<Point> pontos) => pontos[^1] == PosicaoVeiculo ? pontos : [.. pontos, PosicaoVeiculo];

    private void CriarLinha(List<Point> pontos, string nome)
    {
        linhaAtual = pontos;
        LinhaAbCriada = true;
        pontoA = null;
        trajeto = null;
        // Names count from the list size: with two saved lines, the new one is "RetaAb 3", and
        // after a removal a number can repeat. Points are stored as [x, y] arrays.
        LinhasGuardadas.Add(new LinhaGuardada($"{nome} {LinhasGuardadas.Count + 1}", pontos.Select(p => new[] { p.X, p.Y }).ToList()));
        GuardarLinhas();
        Notificar(nameof(Linhas));
        Avisar(LinhaCriada);
    }

    /// <summary>Começa a gravar a bordadura do lado escolhido em BufferBordadura; a anterior é descartada.</summary>
    private void IniciarBordadura()
    {
        ladoBordadura = BufferBordadura;
        CriandoBordadura = true;
        BordaduraPausada = false;
        BordaduraCriada = false;
        ExibirBordadura = true;
        // The first point is already offset, so the boundary starts half an implement width to the
        // chosen side.
        bordadura = [Deslocar(PosicaoVeiculo)];
        Notificar(nameof(Bordadura));
    }

    /// <summary>Fecha o polígono; com menos de 3 pontos distintos a gravação continua e avisa-se o erro.</summary>
    private void FecharBordadura()
    {
        // Distinct ignores repeated positions, so three points at only two places still fail, and
        // the recording stays active.
        if (bordadura.Distinct().Count() < 3)
        {
            Avisar(BordaduraNaoCriada);
            return;
        }

        bordadura.Add(bordadura[0]);
        CriandoBordadura = false;
        BordaduraPausada = false;
        BordaduraCriada = true;
        Notificar(nameof(Bordadura));
        Avisar(BordaduraFinalizada);
    }

    private void CancelarBordadura()
    {
        CriandoBordadura = false;
        BordaduraPausada = false;
        // Unlike Cancelar, this also drops a boundary that was already created.
        BordaduraCriada = false;
        bordadura = [];
        Notificar(nameof(Bordadura));
    }

    /// <summary>O ponto a meia largura do implemento para o lado da bordadura, em relação ao rumo.</summary>
    private Point Deslocar(Point posicao)
    {
        // The vector (-sin r, cos r) scaled by half the width is the left offset. With width 6 and
        // heading 0 it is (0, 3), so BufferEsquerdo adds (0, 3) and BufferDireito subtracts it.
        // SemBuffer and Close leave the position unchanged.
        var esquerda = new Point(-Math.Sin(RumoVeiculo), Math.Cos(RumoVeiculo)) * (Parametros.LarguraImplemento / 2);
        return ladoBordadura switch
        {
            BufferBordadura.BufferEsquerdo => posicao + esquerda,
            BufferBordadura.BufferDireito => posicao - esquerda,
            _ => posicao
        };
    }

    /// <summary>Os avisos chegam depois que o comando termina, como os do controlador.</summary>
    private static void Avisar(Action evento)
    {
        if (evento is null) return;
        // Posting queues the handler on the context, so it runs after the current command returns.
        // With no context, it runs at once.
        if (SynchronizationContext.Current is { } contexto) contexto.Post(_ => evento(), null);
        else evento();
    }

    private void GuardarLinhas()
    {
        // The whole list is copied into the registro and saved on every add or remove.
        registro.LinhasGuardadas = LinhasGuardadas.ToList();
        registro.Salvar();
    }

    private static List<Point> Pontos(LinhaGuardada linha) => linha.Pontos.Select(p => new Point(p[0], p[1])).ToList();

    private static string[] ListarArquivos(string pasta)
    {
        var caminho = Path.Combine(Registro.PastaDados, pasta);
        // A missing folder yields an empty array. Names are sorted and have the .json extension
        // removed.
        return Directory.Exists(caminho) ? Directory.GetFiles(caminho, "*.json").Select(Path.GetFileNameWithoutExtension).Order().ToArray() : [];
    }

    /// <summary>
    /// The file must hold a JSON array of [x, y] number pairs, read from the same folder with .json
    /// appended.
    /// </summary>
    private static List<Point> LerArquivo(string pasta, string nome) =>
        JsonSerializer.Deserialize<double[][]>(File.ReadAllText(Path.Combine(Registro.PastaDados, pasta, nome + ".json")))
            .Select(p => new Point(p[0], p[1])).ToList();

    private void Definir<T>(ref T campo, T valor, [CallerMemberName] string propriedade = null)
    {
        // Notifies even when the value is unchanged.
        campo = valor;
        Notificar(propriedade);
    }

    private void Notificar(string propriedade) => PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propriedade));
}
