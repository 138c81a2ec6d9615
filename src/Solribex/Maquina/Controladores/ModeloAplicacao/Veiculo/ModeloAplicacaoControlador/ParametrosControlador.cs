namespace Solribex.Maquina.Controladores.ModeloAplicacao.Veiculo.ModeloAplicacaoControlador;

/// <summary>
/// Os parâmetros do controlador guardados no registro, em metros onde não se diz outra unidade.
/// </summary>
public class ParametrosControlador
{
    public double DistanciaEntreEixos { get; set; }
    public double AlturaAntena { get; set; }
    public double DeslocamentoAntenaX { get; set; }
    public double DeslocamentoAntenaY { get; set; }
    public double LarguraImplemento { get; set; }
    public double DeslocamentoImplementoY { get; set; }
    public int NumeroSecoes { get; set; }
    public int NumeroLedsBarraDeLuz { get; set; }
    public double CentimetrosPorLed { get; set; }
    public string FonteCorrecaoGps { get; set; }
    public int FrequenciaGpsHz { get; set; }
    public double? CorrecaoDeRealinhamentoX { get; set; }
    public double? CorrecaoDeRealinhamentoY { get; set; }
}
