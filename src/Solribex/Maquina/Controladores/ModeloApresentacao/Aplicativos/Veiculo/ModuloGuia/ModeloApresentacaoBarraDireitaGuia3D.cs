using Solribex.Maquina.Controladores.ModeloAplicacao.Veiculo.ModeloAplicacaoControlador;

namespace Solribex.Maquina.Controladores.ModeloApresentacao.Aplicativos.Veiculo.ModuloGuia;

/// <summary>Modelo da barra direita do mapa 3D: as mesmas regras da barra 2D.</summary>
public class ModeloApresentacaoBarraDireitaGuia3D(ModeloAplicacaoControladorVeiculo modeloAplicacao)
    : ModeloApresentacaoBarraDireitaGuia2D(modeloAplicacao);
