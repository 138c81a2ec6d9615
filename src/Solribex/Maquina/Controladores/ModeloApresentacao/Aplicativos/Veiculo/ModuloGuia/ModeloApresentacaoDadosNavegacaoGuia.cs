namespace Solribex.Maquina.Controladores.ModeloApresentacao.Aplicativos.Veiculo.ModuloGuia;

/// <summary>
/// Modelo da tela de dados da navegação; o menu e as suas páginas ficam na própria tela.
/// </summary>
public class ModeloApresentacaoDadosNavegacaoGuia;
