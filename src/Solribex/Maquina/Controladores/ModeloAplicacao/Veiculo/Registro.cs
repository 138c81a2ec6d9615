using System.Text.Json;
using Solribex.Maquina.Controladores.ModeloAplicacao.Veiculo.ModeloAplicacaoControlador;

namespace Solribex.Maquina.Controladores.ModeloAplicacao.Veiculo;

/// <summary>
/// O registro do terminal: um arquivo JSON lido no início (VEICULO_REGISTRO aponta outro caminho) e
/// gravado a cada mudança de trabalho, aplicativo ou linhas guardadas.
/// </summary>
public class Registro
{
    private static readonly JsonSerializerOptions Opcoes = new() { WriteIndented = true };

    public string Operador { get; set; }
    public string Veiculo { get; set; }
    public List<string> Trabalhos { get; set; } = [];
    public string TrabalhoSelecionado { get; set; }
    public string AplicativoSelecionado { get; set; }
    public ParametrosControlador Parametros { get; set; } = new();
    public List<LinhaGuardada> LinhasGuardadas { get; set; } = [];

    public static string Caminho =>
        Environment.GetEnvironmentVariable("VEICULO_REGISTRO") ?? Path.Combine(AppContext.BaseDirectory, "registro.json");

    /// <summary>A pasta dos arquivos de linhas e bordaduras a importar, ao lado do registro.</summary>
    public static string PastaDados => Path.Combine(Path.GetDirectoryName(Path.GetFullPath(Caminho)), "dados");

    public static Registro Carregar() => JsonSerializer.Deserialize<Registro>(File.ReadAllText(Caminho));

    public void Salvar() => File.WriteAllText(Caminho, JsonSerializer.Serialize(this, Opcoes));
}

public record LinhaGuardada(string Nome, List<double[]> Pontos)
{
    public override string ToString() => Nome;
}
